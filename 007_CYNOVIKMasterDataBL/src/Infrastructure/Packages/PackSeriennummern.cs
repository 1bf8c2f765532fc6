/*
 * Runs procedures of an Oracle database package through a caller-supplied Entity Framework Core
 * context. Each method builds a fresh package call that also receives the current user's ID, adds
 * its parameters, and awaits execution.
 */
namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

public partial class PackSeriennummern
  : IPackSeriennummern
{

  protected readonly JalraRo.Core.BL.EntityFrameworkCore.Interfaces.ICurrentUserResolverService _CurrentUserResolverService;

  public PackSeriennummern(
    JalraRo.Core.BL.EntityFrameworkCore.Interfaces.ICurrentUserResolverService currentUserResolverService
  )
  {
    this._CurrentUserResolverService = currentUserResolverService;
  }

  /// <summary>
  /// The user ID is resolved from the same context the call runs on.
  /// </summary>
  private JalraRo.Core.BL.EntityFrameworkCore.EfCoreOraclePackageCall PackageCall(string name, Microsoft.EntityFrameworkCore.DbContext context)
  {
    return new JalraRo.Core.BL.EntityFrameworkCore.EfCoreOraclePackageCall("PackSeriennummern", name, context, this._CurrentUserResolverService.GetUserID(context));
  }
  public async System.Threading.Tasks.Task GeneratesnzaehlertypenAsync(
    Microsoft.EntityFrameworkCore.DbContext context,
    string p_Snid,
    string p_Artid
  )
  {
    // Both inputs are sent as VarChar, and nothing is read back.
    await this.PackageCall("Generatesnzaehlertypen", context)
      .AddInParam("p_Snid", Devart.Data.Oracle.OracleDbType.VarChar, p_Snid)
      .AddInParam("p_Artid", Devart.Data.Oracle.OracleDbType.VarChar, p_Artid)
      .ExecuteAsync()
    ;
  }

}
