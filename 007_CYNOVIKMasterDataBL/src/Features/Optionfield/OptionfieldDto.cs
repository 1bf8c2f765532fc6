/*
 * Carries one option field as a number, an OptionfieldType and an untyped object value.
 */
using CYNOVIK.MasterData.DAL.DataFiles.Enums;
using System;

namespace CYNOVIK.MasterData.BL.Features.Optionfield
{
    public class OptionfieldDto
    {
        public int Number { get; set; }
        public OptionfieldType Type { get; set; }
        public object Value { get; set; }
    }
}
