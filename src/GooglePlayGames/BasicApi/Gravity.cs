namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Values equal the Android Gravity constants, so they can be passed to the platform as raw
    /// integers.
    /// </summary>
    public enum Gravity
    {
        /// <summary>
        /// Push object to the top of its container, not changing its size; the value is 48 (0x30).
        /// </summary>
        TOP = 48,
        /*
         * Push object to the bottom of its container, not changing its size.
         *
         * <p>Constant Value: 80 (0x00000050)
         */
        BOTTOM = 80,
        /*
         * Push object to the left of its container, not changing its size.
         *
         * <p>Constant Value: 3 (0x00000003)
         */
        LEFT = 3,
        /*
         * Push object to the right of its container, not changing its size.
         *
         * <p>Constant Value: 5 (0x00000005)
         */
        RIGHT = 5,
        /*
         * Place object in the horizontal center of its container, not changing its
         * size.
         *
         * <p>Constant Value: 1 (0x00000001)
         */
        CENTER_HORIZONTAL = 1
    }
}
