/*
 * Builds a static lookup from integer keys to FKProperty pairs, where each pair reads and writes
 * one ID property on the object it is given. The first lambda of a pair reads that property and
 * wraps it, together with the whole object, in a new TransformZusatzFeld (FkId plus Data). The
 * second lambda writes a supplied id back into the same property. Several keys share a property:
 * 5, 6 and 14 all use DokID, and 7 and 12 both use PrjID. The keys are not contiguous: 25, 32, 49
 * and 63 to 65 have no entry, while 321 and 322 do.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;

namespace CYNOVIK.MasterData.BL.Common.Helpers
{
    public static partial class AdditionalfieldHelper
    {
        /// <summary>
        /// The runtime runs a static constructor once, before the first use of any static member of
        /// AdditionalfieldHelper, so fkProperties is filled before anything in the class can read
        /// it. If this body throws, the type stays unusable, and every later access raises
        /// TypeInitializationException.
        /// </summary>
        static AdditionalfieldHelper()
        {
            // The collection initializer calls Dictionary.Add for each entry, so a repeated key
            // would throw ArgumentException here and break type initialization; every key must
            // stay distinct when one is added. Example for key 3: the reader, given an object
            // whose ArtID is 42, returns a TransformZusatzFeld with FkId 42 and Data set to that
            // object, and the writer, called with that object and 7, sets its ArtID to 7. An
            // unlisted key such as 25 has no entry, so the Dictionary indexer throws
            // KeyNotFoundException for it and TryGetValue returns false.
            fkProperties = new Dictionary<int, FKProperty>
            {
                {
                    1,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.KunID, Data = x
                        }, (z, id) => { z.KunID = id; }
                    )
                },
                {
                    2,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.LiefID, Data = x
                        }, (z, id) => { z.LiefID = id; }
                    )
                },
                {
                    3,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.ArtID, Data = x
                        }, (z, id) => { z.ArtID = id; }
                    )
                },
                {
                    4,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.MitArbID, Data = x
                        }, (z, id) => { z.MitArbID = id; }
                    )
                },
                {
                    5,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.DokID, Data = x
                        }, (z, id) => { z.DokID = id; }
                    )
                },
                {
                    6,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.DokID, Data = x
                        }, (z, id) => { z.DokID = id; }
                    )
                },
                {
                    7,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.PrjID, Data = x
                        }, (z, id) => { z.PrjID = id; }
                    )
                },
                {
                    8,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.KzusAdrID, Data = x
                        }, (z, id) => { z.KzusAdrID = id; }
                    )
                },
                {
                    9,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.VertrID, Data = x
                        }, (z, id) => { z.VertrID = id; }
                    )
                },
                {
                    10,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.FirmenGrpID, Data = x
                        }, (z, id) => { z.FirmenGrpID = id; }
                    )
                },
                {
                    11,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.KmpID, Data = x
                        }, (z, id) => { z.KmpID = id; }
                    )
                },
                {
                    12,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.PrjID, Data = x
                        }, (z, id) => { z.PrjID = id; }
                    )
                },
                {
                    13,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.RscID, Data = x
                        }, (z, id) => { z.RscID = id; }
                    )
                },
                {
                    14,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.DokID, Data = x
                        }, (z, id) => { z.DokID = id; }
                    )
                },
                {
                    15,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.LZusAdrID, Data = x
                        }, (z, id) => { z.LZusAdrID = id; }
                    )
                },
                {
                    16,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.FraID, Data = x
                        }, (z, id) => { z.FraID = id; }
                    )
                },
                {
                    17,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.KorrAdrID, Data = x
                        }, (z, id) => { z.KorrAdrID = id; }
                    )
                },
                {
                    18,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.Snid, Data = x
                        }, (z, id) => { z.Snid = id; }
                    )
                },
                {
                    19,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.SMVertrID, Data = x
                        }, (z, id) => { z.SMVertrID = id; }
                    )
                },
                {
                    20,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.LgbID, Data = x
                        }, (z, id) => { z.LgbID = id; }
                    )
                },
                {
                    21,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.KontaktID, Data = x
                        }, (z, id) => { z.KontaktID = id; }
                    )
                },
                {
                    22,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.WdbID, Data = x
                        }, (z, id) => { z.WdbID = id; }
                    )
                },
                {
                    23,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.ArtKalkID, Data = x
                        }, (z, id) => { z.ArtKalkID = id; }
                    )
                },
                {
                    24,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.AnlID, Data = x
                        }, (z, id) => { z.AnlID = id; }
                    )
                },
                {
                    26,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.KontoID, Data = x
                        }, (z, id) => { z.KontoID = id; }
                    )
                },
                {
                    27,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.QkID, Data = x
                        }, (z, id) => { z.QkID = id; }
                    )
                },
                {
                    28,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.BuchungID, Data = x
                        }, (z, id) => { z.BuchungID = id; }
                    )
                },
                {
                    29,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.StuID, Data = x
                        }, (z, id) => { z.StuID = id; }
                    )
                },
                {
                    30,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.FirmaID, Data = x
                        }, (z, id) => { z.FirmaID = id; }
                    )
                },
                {
                    31,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.KoeID, Data = x
                        }, (z, id) => { z.KoeID = id; }
                    )
                },
                {
                    321,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.AngBewID, Data = x
                        }, (z, id) => { z.AngBewID = id; }
                    )
                },
                {
                    322,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.AufBewID, Data = x
                        }, (z, id) => { z.AufBewID = id; }
                    )
                },
                {
                    33,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.KlaID, Data = x
                        }, (z, id) => { z.KlaID = id; }
                    )
                },
                {
                    34,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.RAufID, Data = x
                        }, (z, id) => { z.RAufID = id; }
                    )
                },
                {
                    35,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.RBestID, Data = x
                        }, (z, id) => { z.RBestID = id; }
                    )
                },
                {
                    36,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.MwStID, Data = x
                        }, (z, id) => { z.MwStID = id; }
                    )
                },
                {
                    37,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.ProdID, Data = x
                        }, (z, id) => { z.ProdID = id; }
                    )
                },
                {
                    38,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.LandID, Data = x
                        }, (z, id) => { z.LandID = id; }
                    )
                },
                {
                    39,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.KmpAdrID, Data = x
                        }, (z, id) => { z.KmpAdrID = id; }
                    )
                },
                {
                    40,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.BnkKtoID, Data = x
                        }, (z, id) => { z.BnkKtoID = id; }
                    )
                },
                {
                    41,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.ZartID, Data = x
                        }, (z, id) => { z.ZartID = id; }
                    )
                },
                {
                    42,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.VKTransportID, Data = x
                        }, (z, id) => { z.VKTransportID = id; }
                    )
                },
                {
                    43,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.DepotID, Data = x
                        }, (z, id) => { z.DepotID = id; }
                    )
                },
                {
                    44,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.VersartID, Data = x
                        }, (z, id) => { z.VersartID = id; }
                    )
                },
                {
                    45,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.VersmittelID, Data = x
                        }, (z, id) => { z.VersmittelID = id; }
                    )
                },
                {
                    46,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.ArbschrittID, Data = x
                        }, (z, id) => { z.ArbschrittID = id; }
                    )
                },
                {
                    47,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.PSPDetID, Data = x
                        }, (z, id) => { z.PSPDetID = id; }
                    )
                },
                {
                    48,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.LiefBedID, Data = x
                        }, (z, id) => { z.LiefBedID = id; }
                    )
                },
                {
                    50,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.StplID, Data = x
                        }, (z, id) => { z.StplID = id; }
                    )
                },
                {
                    51,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.VertrKunPrID, Data = x
                        }, (z, id) => { z.VertrKunPrID = id; }
                    )
                },
                {
                    52,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.PspVersID, Data = x
                        }, (z, id) => { z.PspVersID = id; }
                    )
                },
                {
                    53,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.HerstellID, Data = x
                        }, (z, id) => { z.HerstellID = id; }
                    )
                },
                {
                    54,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.BuchSchabID, Data = x
                        }, (z, id) => { z.BuchSchabID = id; }
                    )
                },
                {
                    55,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.MaSpBewID, Data = x
                        }, (z, id) => { z.MaSpBewID = id; }
                    )
                },
                {
                    56,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.RegID, Data = x
                        }, (z, id) => { z.RegID = id; }
                    )
                },
                {
                    57,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.AdrID, Data = x
                        }, (z, id) => { z.AdrID = id; }
                    )
                },
                {
                    58,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.EkTransportID, Data = x
                        }, (z, id) => { z.EkTransportID = id; }
                    )
                },
                {
                    59,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.CallID, Data = x
                        }, (z, id) => { z.CallID = id; }
                    )
                },
                {
                    60,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.AbschlagzID, Data = x
                        }, (z, id) => { z.AbschlagzID = id; }
                    )
                },
                {
                    61,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.KlaDefID, Data = x
                        }, (z, id) => { z.KlaDefID = id; }
                    )
                },
                {
                    62,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.LgID, Data = x
                        }, (z, id) => { z.LgID = id; }
                    )
                },
                {
                    66,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.VKChnID, Data = x
                        }, (z, id) => { z.VKChnID = id; }
                    )
                },
                {
                    67,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.Vpkid, Data = x
                        }, (z, id) => { z.Vpkid = id; }
                    )
                },
                {
                    68,
                    new(
                        x => new TransformZusatzFeld
                        {
                            FkId = x.AktID, Data = x
                        }, (z, id) => { z.AktID = id; }
                    )
                }
            };
        }
    }
}
