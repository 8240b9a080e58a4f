namespace Bralerio.Shared.VMGold
{
    public static class DBSettings
    {
        public const string DBObjectOwner = "dbo";

        /// <summary>
        /// The application database's name for DataLib.DBInUse: the same name.
        /// </summary>
        public static string AppDBName(string dbInUse)
        {
            return dbInUse;
        }
    }
}
