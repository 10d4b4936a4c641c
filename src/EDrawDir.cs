namespace velrara.device
{
    /// <summary>
    /// Battery drawing orientation
    /// </summary>
    public enum EDrawDir
    {
        /// <summary>
        /// Filled from the left
        /// </summary>
        Horizontal,
        /// <summary>
        /// Filled from the bottom
        /// </summary>
        Vertical
    }
}
