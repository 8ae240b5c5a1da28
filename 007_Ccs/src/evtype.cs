/// <summary>The kind of an auto-complete entry: a database id, or a menu command.</summary>
public enum evtype
{
    DB_ID,
    MENU,
}
