// Replacement of the IOS server: the task-tracking and app-licence server that the RxPlusService API
// calls through RxPlusService:IosApiUrl (IIosApi) and that the Core API's CoreLoginService asks for its
// licence control. It serves the routes of the IIosApi Refit contracts and keeps tokens, todos and
// time entries in memory. Its licence routes always refuse: no licence is found, every device is
// inactive.
// Start: dotnet run --project stubs/IosApi -- --urls http://127.0.0.1:5099
using System.Collections.Concurrent;
using IosApi;

var builder = WebApplication.CreateBuilder(args);
if (string.IsNullOrWhiteSpace(builder.Configuration["urls"]))
{
    builder.WebHost.UseUrls("http://127.0.0.1:5099");
}
var app = builder.Build();

// The Core API's client has the base address ".../ios.api"; the routes answer with and without it.
app.UsePathBase("/ios.api");
app.UseRouting();

var tokens = new ConcurrentDictionary<string, DateTime>();
var todos = new ConcurrentDictionary<string, TodoPatch>();
var times = new ConcurrentDictionary<string, TodoTimeDto>();

// Every route but the api-key login wants a bearer token that this server handed out and that has
// not expired yet.
bool Authorized(HttpRequest request)
{
    var header = request.Headers.Authorization.ToString();
    return header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase)
        && tokens.TryGetValue(header["Bearer ".Length..].Trim(), out var expiration)
        && expiration > DateTime.UtcNow;
}

app.MapPost("/api/authenticate/login/apiKey", (IosAuthenticateKey key) =>
{
    if (string.IsNullOrWhiteSpace(key.ApiKey))
    {
        return Results.Unauthorized();
    }
    var token = Guid.NewGuid().ToString("N");
    var expiration = DateTime.UtcNow.AddHours(1);
    tokens[token] = expiration;
    return Results.Ok(new IosAuthenticateResponse { Token = token, Expiration = expiration });
});

// Sets the given notes and descriptions of the activity's todo; null fields keep their value.
app.MapPatch("/api/todo/todo", (TodoPatch command, HttpRequest request) =>
{
    if (!Authorized(request))
    {
        return Results.Unauthorized();
    }
    if (string.IsNullOrWhiteSpace(command.ActivityId))
    {
        return Results.Ok(false);
    }
    todos.AddOrUpdate(command.ActivityId, command, (_, todo) => new TodoPatch
    {
        ActivityId = todo.ActivityId,
        CustomerNote = command.CustomerNote ?? todo.CustomerNote,
        CustomerNoteIt = command.CustomerNoteIt ?? todo.CustomerNoteIt,
        CustomerNoteEn = command.CustomerNoteEn ?? todo.CustomerNoteEn,
        TechnicalDescription = command.TechnicalDescription ?? todo.TechnicalDescription,
        Conclude = command.Conclude ?? todo.Conclude
    });
    return Results.Ok(true);
});

// With the ActivityTimeId of a kept entry the entry's times change; otherwise a new entry is kept.
// An entry whose Until is missing, zero or From + 1 is open: the caller (IosApiHelper.TodoTimeAsync)
// sends a started time, whose Until is empty, with Until = From + 1.
app.MapPost("/api/todo/todoTime", (TodoTimePost command, HttpRequest request) =>
{
    if (!Authorized(request))
    {
        return Results.Unauthorized();
    }
    var entry = string.IsNullOrWhiteSpace(command.ActivityTimeId)
        ? null
        : times.Values.FirstOrDefault(q => q.ActivityTimeId == command.ActivityTimeId);
    if (entry != null)
    {
        lock (entry)
        {
            entry.Date = command.Date ?? entry.Date;
            entry.From = command.From;
            entry.Until = command.Until;
        }
        return Results.Ok(true);
    }
    if (string.IsNullOrWhiteSpace(command.ActivityId))
    {
        return Results.Ok(false);
    }
    var id = Guid.NewGuid().ToString("N");
    times[id] = new TodoTimeDto
    {
        Id = id,
        ActivityTimeId = string.IsNullOrWhiteSpace(command.ActivityTimeId) ? id : command.ActivityTimeId,
        ActivityId = command.ActivityId,
        EmployeeId = command.EmployeeId,
        Date = command.Date,
        From = command.From,
        Until = command.Until
    };
    return Results.Ok(true);
});

app.MapGet("/api/todo/todoTime", (string? employeeId, string? activityId, bool? onlyOpenTime, HttpRequest request) =>
{
    if (!Authorized(request))
    {
        return Results.Unauthorized();
    }
    var result = times.Values
        .Where(q => string.IsNullOrWhiteSpace(employeeId) || q.EmployeeId == employeeId)
        .Where(q => string.IsNullOrWhiteSpace(activityId) || q.ActivityId == activityId)
        .Where(q => onlyOpenTime != true || q.Until.GetValueOrDefault(0) == 0 || q.Until == q.From.GetValueOrDefault(0) + 1)
        .OrderBy(q => q.Date).ThenBy(q => q.From)
        .ToList();
    return Results.Ok(result);
});

app.MapDelete("/api/todo/todoTime", (string? activityTimeId, HttpRequest request) =>
{
    if (!Authorized(request))
    {
        return Results.Unauthorized();
    }
    var removed = false;
    foreach (var entry in times.Values.Where(q => q.ActivityTimeId == activityTimeId).ToList())
    {
        removed |= times.TryRemove(entry.Id, out _);
    }
    return Results.Ok(removed);
});

// Licence stand-in: it always refuses, so no query finds a licence.
app.MapGet("/api/applicense", (HttpRequest request) =>
{
    if (!Authorized(request))
    {
        return Results.Unauthorized();
    }
    return Results.Ok(Array.Empty<ApplicenseDto>());
});

// Licence stand-in: it always refuses, so every device is inactive.
app.MapPost("/api/appRegisteredDevice", (AppRegisteredDevicePostCommand command, HttpRequest request) =>
{
    if (!Authorized(request))
    {
        return Results.Unauthorized();
    }
    return Results.Ok(new AppRegisteredDeviceResponse { LicenseId = command.LicenseId, State = DeviceState.Inactive });
});

app.Run();
