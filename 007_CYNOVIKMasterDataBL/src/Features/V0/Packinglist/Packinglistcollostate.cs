/*
 * States numbered from 0 to 30 with gaps, so new states fit between existing ones without
 * renumbering.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Packinglist;

public enum Packinglistcollostate
{
    open               = 0,
    unloaded           = 5,
    packed             = 10,
    transferred        = 20,
    transferredauto    = 21,
    shipped            = 30
}
