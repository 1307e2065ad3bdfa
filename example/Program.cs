Game.Start();
Game.Run();
