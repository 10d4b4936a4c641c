namespace velrara.device
{
    /// <summary>
    /// The registry type that a value's bytes are written as
    /// </summary>
    public enum c
    {
        /// <summary>
        /// UTF-16 text
        /// </summary>
        String = 1,
        /// <summary>
        /// The bytes as they are
        /// </summary>
        Binary = 3,
        /// <summary>
        /// A 32-bit number
        /// </summary>
        DWord = 4
    }
}
