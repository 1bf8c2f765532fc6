namespace JalraRo.Core.BL.EntityFrameworkCore.Attributes;

/// <summary>
/// Marks a property as (part of) a database index. Properties with the same Name form one
/// index, ordered by Order; IsUnique marks a unique index.
/// </summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
public class IndexAttribute : Attribute
{
    public bool IsUnique { get; set; }

    public string Name { get; set; }

    public int Order { get; set; }
}
