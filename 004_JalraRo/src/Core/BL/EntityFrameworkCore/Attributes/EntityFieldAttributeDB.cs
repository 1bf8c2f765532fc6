namespace JalraRo.Core.BL.EntityFrameworkCore.Attributes;

/// <summary>
/// Marks an entity property as a database column. PrimaryKey marks the key column;
/// TableNameCurrent / TableNameNew name the table the column belongs to in the current
/// and in the new table layout. The mapping itself is done by the entity configurations.
/// </summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
public class EntityFieldAttributeDB : Attribute
{
    public EntityFieldAttributeDB(bool PrimaryKey = false, string TableNameCurrent = null, string TableNameNew = null)
    {
        this.PrimaryKey = PrimaryKey;
        this.TableNameCurrent = TableNameCurrent;
        this.TableNameNew = TableNameNew;
    }

    public bool PrimaryKey { get; }

    public string TableNameCurrent { get; }

    public string TableNameNew { get; }
}
