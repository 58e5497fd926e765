namespace SpreadGrid
{
    /// <summary>書式を列挙する</summary>
    public enum FormatType
    {
        /// <summary>書式なし</summary>
        NONE = 0,
        /// <summary>数量</summary>
        QUANTITY,
        /// <summary>原価単価</summary>
        UNIT_COST,
        /// <summary>金額</summary>
        MONEY,
        /// <summary>外貨原価単価</summary>
        FOREIGN_UNIT_COST,
        /// <summary>外貨金額</summary>
        FOREIGN_MONEY,
        /// <summary>換算レート</summary>
        EXCHANGE_RATE,
        /// <summary>日付:年月日型</summary>
        YEAR_MONTH_DAY,
        /// <summary>日付:年月型</summary>
        YEAR_MONTH,
        /// <summary>率</summary>
        RATE,
    }
}
