// Stand-in for the school's web service: started as `dotnet run --project stubs/SchoolService -- --urls http://127.0.0.1:5080`.
SchoolService.SchoolServiceHost.Create(args).Run();
