/*
 * Declares MountDbController as a plain class with no members, attributes or base type.
 */
namespace CYNOVIK.RxPlusService.Api.Radix.Controllers;
public class MountDbController
{
}
