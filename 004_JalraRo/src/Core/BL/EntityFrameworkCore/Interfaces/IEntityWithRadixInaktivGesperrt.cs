/*
 * Declares a nullable Gesperrt date and a boolean Inaktiv flag for an entity.
 */
using System;

namespace JalraRo.Core.BL.EntityFrameworkCore.Interfaces
{
    public interface IEntityWithRadixInaktivGesperrt
    {
        DateTime? Gesperrt { get; set; }

        bool Inaktiv { get; set; }
    }
}
