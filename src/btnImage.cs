namespace SpreadGrid
{
    /// <summary>
    /// ボタンの画像を列挙する
    /// </summary>
    public enum btnImage
    {
        /// <summary>
        /// 「search」ボタン
        /// </summary>
        Search,

        /// <summary>
        /// 「UpDown->Up」ボタン
        /// </summary>
        Up,

        /// <summary>
        /// 「UpDown->Down」ボタン
        /// </summary>
        Down,

        /// <summary>
        /// 「None」ボタン
        /// </summary>
        None
    };
}
