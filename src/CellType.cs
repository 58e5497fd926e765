namespace SpreadGrid
{
    /// <summary>
    /// 各セルのタイプを列挙する
    /// </summary>
    public enum cellType
    {
        /// <summary>
        /// テキスト入力セル
        /// </summary>
        TextCellType,

        /// <summary>
        /// 汎用セル（マスタ参照ボタン付き）
        /// </summary>
        General,

        /// <summary>
        /// コンボボックスセル
        /// </summary>
        Combobox
    }
}
