namespace UserAccountsUI
{
    internal static class Dpix
    {
        /// <summary>WPF lays out in device-independent pixels, so a length in DIPs is returned as it is.</summary>
        public static double FromDip(double dip)
        {
            return dip;
        }
    }
}
