using System;
using System.Text.Json.Serialization;

namespace CYNOVIK.MasterData.BL.Features.V0.Optionfield
{
    /// <summary>
    /// Optionsfelder eines Artikels, Artikelgruppe oder Artikelklasse
    /// </summary>
    public class OptionfieldDto
    {
        /// <summary>
        /// Nummer der Optionfields 1..n
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// Typ des Optionfields, siehe OptionfieldType
        /// </summary>
        public OptionfieldType Type { get; set; } 
 
        /// <summary>
        /// Wert der Optionsfelder
        ///
        /// Datetime := string
        /// Bool := true/false
        /// Number := decimal
        /// Text := string
        /// </summary>
        public object Value { get; set; } 
    }
}
