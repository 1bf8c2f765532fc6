/*
 * Declares nullable create, update and modify timestamps, plus the create and update user names,
 * for an entity.
 */
using System;

namespace JalraRo.Core.BL.EntityFrameworkCore.Interfaces
{
    public interface IEntityWithCreateUpdateModify
    {
        DateTime? CreateDate { get; set; }
        DateTime? UpdateDate { get; set; }
        DateTime? ModifyDate { get; set; }

        string CreateUser { get; set; }
        string UpdateUser { get; set; }
    }
}
