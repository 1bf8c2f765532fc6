namespace JalraRo.Core.BL.EntityFrameworkCore.Attributes;

/// <summary>
/// Names the database column behind an entity property.
/// </summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
public class DbColumnAttribute : Attribute
{
    public DbColumnAttribute(string name)
    {
        Name = name;
    }

    public string Name { get; }
}
