namespace HP25LP
{
    static class Globals
    {
        /// <summary>
        /// The main window, set in its constructor; the code window reads the listing from it.
        /// </summary>
        public static MainForm App;
    }
}
