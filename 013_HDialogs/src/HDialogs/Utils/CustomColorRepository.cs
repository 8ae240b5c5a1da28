namespace HDialogs.Utils
{
    /// <summary>
    /// The custom colours that the user keeps in the colour dialogs of the glass panel table; each
    /// dialog starts with them and hands back what the user left there.
    /// </summary>
    public static class CustomColorRepository
    {
        public static int[] CustomColors { get; set; } = new int[0];
    }
}
