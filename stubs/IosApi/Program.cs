// Replacement of the IOS server: the task-tracking and app-licence server that the RxPlusService API
// calls through RxPlusService:IosApiUrl (IIosApi) and that the Core API's CoreLoginService asks for its
// licence control. It serves the routes of the IIosApi Refit contracts and keeps tokens and todos in
// memory; the time entries it books in the ERP's database (see Session). Its licence routes always
// refuse: no licence is found, every device is inactive.
// Start: dotnet run --project stubs/IosApi -- --urls http://127.0.0.1:5099 [--OracleDbSettings:Hostname=DIR]
using System.Collections.Concurrent;
using System.Globalization;
using Devart.Data.Oracle;
using Devart.Data.Oracle.Server;
using Devart.Data.Oracle.Server.Packages;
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

// Books the time in the ERP's database as the IOS server does, through the stand-in server's
// PACK_SERVICE1.Settime (From and Until in minutes after midnight; IosApiHelper.TodoTimeAsync sends a
// started time with Until = From + 1, which is open, as is a missing or zero Until). With the
// ActivityTimeId (AKTZEITEN.AktZeitID) of a booked entry, its open period, else its last, gets the
// times. Otherwise the employee's open period on the activity is closed at the new From, as the
// program's own path does (a time with that period's From and an Until is that time, stopped), and
// the time is booked; an unknown activity books nothing.
app.MapPost("/api/todo/todoTime", (TodoTimePost command, HttpRequest request) =>
{
    if (!Authorized(request))
    {
        return Results.Unauthorized();
    }
    using var session = Session();
    var from = command.From ?? 0;
    var until = command.Until.GetValueOrDefault(0) == from + 1 ? 0 : command.Until ?? 0;
    if (!string.IsNullOrWhiteSpace(command.ActivityTimeId))
    {
        var booked = Booked(session, command.ActivityTimeId, null, null).FirstOrDefault();
        return Results.Ok(booked != null && Settime(session, booked.Time.ActivityId, booked.Time.EmployeeId, booked.Time.Date, from, until, booked.Period, booked.Time.Id));
    }
    var open = string.IsNullOrWhiteSpace(command.ActivityId) || string.IsNullOrWhiteSpace(command.EmployeeId)
        ? null
        : Booked(session, null, command.ActivityId, command.EmployeeId).FirstOrDefault(q => q.Open);
    if (open != null)
    {
        var stopped = open.Time.From == from && until > 0;
        Settime(session, open.Time.ActivityId, open.Time.EmployeeId, open.Time.Date, open.Time.From ?? 0, stopped ? until : from, open.Period, open.Time.Id);
        if (stopped)
        {
            return Results.Ok(true);
        }
    }
    return Results.Ok(Settime(session, command.ActivityId, command.EmployeeId, command.Date, from, until, 0, null));
});

// The booked entries (AKTZEITEN) of the employee and activity, with their open period, else their last.
app.MapGet("/api/todo/todoTime", (string? employeeId, string? activityId, bool? onlyOpenTime, HttpRequest request) =>
{
    if (!Authorized(request))
    {
        return Results.Unauthorized();
    }
    using var session = Session();
    return Results.Ok(Booked(session, null, activityId, employeeId).Where(q => onlyOpenTime != true || q.Open).Select(q => q.Time).ToList());
});

// Removes the booked entry: period by period, the routine deleting the entry with its last one.
app.MapDelete("/api/todo/todoTime", (string? activityTimeId, HttpRequest request) =>
{
    if (!Authorized(request))
    {
        return Results.Unauthorized();
    }
    using var session = Session();
    var booked = string.IsNullOrWhiteSpace(activityTimeId) ? null : Booked(session, activityTimeId, null, null).FirstOrDefault();
    if (booked == null)
    {
        return Results.Ok(false);
    }
    do
    {
        Settime(session, booked.Time.ActivityId, booked.Time.EmployeeId, booked.Time.Date, 0, 0, 1, booked.Time.Id);
    }
    while (session.Query("SELECT 1 FROM AKTZEITEN WHERE AktZeitID = $1", booked.Time.Id).Count > 0);
    return Results.Ok(true);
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

// A session on the ERP's database, the programs' own: the file <OracleDbSettings:SID>.db in the folder
// OracleDbSettings:Hostname (as the programs' settings, /tmp/backend-db and RADIX unless set).
ServerConnection Session()
{
    var session = new ServerConnection(new OracleConnectionStringBuilder
    {
        Server = app.Configuration["OracleDbSettings:Hostname"] ?? "/tmp/backend-db",
        Sid = app.Configuration["OracleDbSettings:SID"] ?? "RADIX",
    }.ToSqliteConnectionString(), null);
    session.Open();
    return session;
}

// Books start-stop (minutes, stop 0 = open) in period 1-3 of the entry, or as a new period (0) of the
// activity's company; false when the routine finds no activity or entry.
bool Settime(ServerConnection session, string? activityId, string? employeeId, DateTime? date, long start, long stop, int period, string? timeId)
{
    string? info = null;
    var companyId = session.Query("SELECT FirmaID FROM AKTIVITAETEN WHERE AktID = $1", activityId).FirstOrDefault()?[0] as string;
    return PackService1.Settime(session, companyId, employeeId, activityId, null, date, start, stop, 1, null, null, null, null, period, ref timeId, ref info, 1) != null;
}

// The entries of AKTZEITEN by id, activity and employee (blank: any), each with its open period
// ("H:mm-" in AktZeitZeitRaum), else its last.
List<BookedTime> Booked(ServerConnection session, string? id, string? activityId, string? employeeId)
{
    static long? Minutes(string time) => time.Length == 0 ? null : long.Parse(time.Split(':')[0], CultureInfo.InvariantCulture) * 60 + long.Parse(time.Split(':')[1], CultureInfo.InvariantCulture);
    return session.Query("""
        SELECT AktZeitID, AktID, MitarbID, AktZeitDatum, AktZeitZeitRaum FROM AKTZEITEN
        WHERE ($1 IS NULL OR AktZeitID = $1) AND ($2 IS NULL OR AktID = $2) AND ($3 IS NULL OR MitarbID = $3)
        ORDER BY AktZeitDatum, AktZeitID
        """, Rows.Value(id?.Trim()), Rows.Value(activityId?.Trim()), Rows.Value(employeeId?.Trim())).Select(row =>
    {
        var periods = ((row[4] as string) ?? "").Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).Select(q => q.Split('-')).ToList();
        var open = periods.FindIndex(q => q[1].Length == 0);
        var period = open >= 0 ? open : periods.Count - 1;
        return new BookedTime(new TodoTimeDto
        {
            Id = (string)row[0]!,
            ActivityTimeId = (string)row[0]!,
            ActivityId = row[1] as string,
            EmployeeId = row[2] as string,
            Date = row[3] == null ? null : DateTime.Parse((string)row[3]!, CultureInfo.InvariantCulture),
            From = period >= 0 ? Minutes(periods[period][0]) : null,
            Until = period >= 0 ? Minutes(periods[period][1]) : null,
        }, period + 1, open >= 0);
    }).ToList();
}

app.Run();

record BookedTime(TodoTimeDto Time, int Period, bool Open);
