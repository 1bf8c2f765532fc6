/*
 * File logger options that default to Error level and to a logs folder under a base directory.
 * SetLogPath replaces that folder and returns this, so calls can be chained.
 */
using System.Diagnostics;
using Microsoft.Extensions.Hosting;
using Serilog.Events;

namespace JalraRo.Api.Logging;

public class FileLoggerOptions : BaseLoggerOptions<FileLoggerOptions>
{
    internal String LogPath { get; set; }

    internal FileLoggerOptions()
    {
        LogPath = Path.Combine(GetBasePath(), "logs");
        MinimumLevel = LogEventLevel.Error;
    }

    public FileLoggerOptions SetLogPath(string path)
    {
        LogPath = path;
        return this;
    }

    private static string? GetBasePath()
    {
        // In Development the current working directory is the base; otherwise the folder of the
        // main executable is used.
        if (Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT") == Environments.Development)
        {
            return Directory.GetCurrentDirectory();
        }

        using (var mainModule = Process.GetCurrentProcess().MainModule)
        {
            return Path.GetDirectoryName(mainModule?.FileName);
        }
    }
}
