// Part of the daemon stand-in: starts it on the address given by --urls.
CloudDriveServer.StandIn.Build(args).Run();
