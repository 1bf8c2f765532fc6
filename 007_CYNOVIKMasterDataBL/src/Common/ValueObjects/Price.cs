using CYNOVIK.MasterData.BL.Common.Enums;
using System;

namespace CYNOVIK.MasterData.BL.Common.ValueObjects
{
    /// <summary>
    /// Unit defaults to 1, so Amount applies to a single unit; Amount 25 with Unit 100 means 25 per
    /// 100 units. A null ValidFrom or ValidUntil leaves that bound unset, and null dependency
    /// fields leave the price without a dependency.
    /// </summary>
    public class Price
    {
        /// <summary>
        /// Preisschlüssel
        /// </summary>
        public string Pricekey { get; set; } = null!;

        /// <summary>
        /// Währung
        /// </summary>
        public string Currency { get; set; } = null!;

        /// <summary>
        /// Gültig ab
        /// </summary>
        public DateTime? ValidFrom { get; set; }

        /// <summary>
        /// Gültig bis
        /// </summary>
        public DateTime? ValidUntil { get; set; }

        /// <summary>
        /// Preis
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// Rundungswert
        /// </summary>
        public double Rounding { get; set; } = 0.0;

        /// <summary>
        /// Einheit in welche sich der Preis gemäß angegebener Preiseinheit bezieht
        /// </summary>
        public int Unit { get; set; } = 1;

        /// <summary>
        /// Auf- / Abschlag
        /// </summary>
        public double SurchargeDebit { get; set; } = 0.0;

        /// <summary>
        /// Abhängigkeitstyp
        /// </summary>
        public PriceDependancytype? Dependancytype { get; set; } = null!;

        /// <summary>
        /// Besagter Preis ist in Abhängigkeit zu einem bestimmten Preis
        /// </summary>
        public string? DependancyPricekey { get; set; } = null!;
    }
}
