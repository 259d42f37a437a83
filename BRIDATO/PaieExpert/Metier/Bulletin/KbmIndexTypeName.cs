namespace Bridato.UtilsDivers.Kbm.Auto
{
    /// <summary>
    /// Names of the indexes declared with KbmIndexDef / KbmIndexField.
    /// </summary>
    public static class KbmIndexTypeName
    {
        public const string PrimaryKey = "PrimaryKey";
    }
}
