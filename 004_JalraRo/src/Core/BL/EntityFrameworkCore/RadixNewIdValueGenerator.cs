/*
 * Plugs the new-ID service into EF Core value generation. For each new entity, EF asks for a key,
 * and the generator resolves INewIdService from the context's service provider and returns its ID,
 * synchronously or asynchronously. GeneratesTemporaryValues is false, so EF keeps the generated ID
 * as the real key value to save.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.ValueGeneration;

namespace JalraRo.Core.BL.EntityFrameworkCore;

public class RadixNewIdValueGenerator : ValueGenerator<string>
{
    public override bool GeneratesTemporaryValues => false;

    private static INewIdService GetService(DbContext context)
    {
        var newIdService = context.GetService<INewIdService>();
        // A null service means it was never registered, so the message names the registration
        // method that must be called first.
        if (newIdService == null)
        {
            throw new ArgumentException(
                "No instance of INewIdService was registered in the Dipendency Injector Container. Check if the AddRadixDbContextExtensions Method was called before registering the DBContext");
        }

        return newIdService;
    }

    public override string Next(EntityEntry entry)
    {
        return GetService(entry.Context).GetNewId(entry.Context, entry.Entity);
    }

    public override async ValueTask<string> NextAsync(EntityEntry entry, CancellationToken cancellationToken = default)
    {
        return await GetService(entry.Context).GetNewIdAsync(entry.Context, entry.Entity);
    }
}
