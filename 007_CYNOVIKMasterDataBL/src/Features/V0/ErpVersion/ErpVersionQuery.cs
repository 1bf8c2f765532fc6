/*
 * Returns the version from the first row of the Versionen table, optionally filtered by project,
 * and formats five-character versions with a dot. An empty string comes back when no row matches,
 * and any exception that is not already a BaseException is wrapped in one.
 */
using JalraRo.Core.Exceptions;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.ErpVersion;

public class ErpVersionQuery : IRequest<string>
{
	public string Project { get; set; }
}

public class ErpVersionQueryHandler : IRequestHandler<ErpVersionQuery, string>
{
	private readonly UserContextReadOnly _Context;

	public ErpVersionQueryHandler(UserContextReadOnly context)
	{
		_Context = context;
	}

	public async Task<string> Handle(ErpVersionQuery request, CancellationToken cancellationToken)
	{
		try
		{
			IQueryable<VersionenDb> q = _Context.Versionen;
			if (!string.IsNullOrWhiteSpace(request.Project))
			{
				q = q.Where(q => q.Projekt.Trim().ToUpper() == request.Project.ToUpper());
			}
			var first = await q.Select(q => new {	Project = (string.IsNullOrWhiteSpace(q.Projekt)?"":q.Projekt.Trim()),	q.Version}).FirstOrDefaultAsync(cancellationToken);
			if (first != null)
			{	
				string version = first.Version;
				if (!string.IsNullOrWhiteSpace(version))
				{
					// Only five-character versions get a dot after the first character, so "12345"
					// becomes "1.2345"; other lengths are returned unchanged.
					if (version.Length == 5)
						version = version.Substring(0, 1) + "." + version.Substring(1, 4);
				}
				return version;
			}
			else
				return "";
		}
		catch (BaseException)
		{
			throw;
		}
		catch (Exception ex)
		{
			// BaseException is rethrown as it is in the catch above, so only foreign exceptions
			// get wrapped here.
			throw new BaseException(ex);
		}
	}
}
