using System;

/// <summary>
/// One promotion offer of the promo list (GetPromoActionItems.ashx, a JSON list): a helicopter sold
/// for gold until a date, with up to three upgrade types given with it at every level, and the
/// offer's text in each language.
/// </summary>
public class ActionItem : JsonBase
{
    /// <summary>
    /// The helicopter offered, as the int of its HelicopterModelType.
    /// </summary>
    public int HelicopterModelType { get; set; }

    /// <summary>
    /// The price in gold.
    /// </summary>
    public double Price { get; set; }

    /// <summary>
    /// The end of the offer, in UTC.
    /// </summary>
    public DateTime ValidTillDate { get; set; }

    /// <summary>
    /// Upgrade types (the int of a HelicopterUpgradeType) given with the helicopter; null for none.
    /// </summary>
    public int? SettedBoost1 { get; set; }

    public int? SettedBoost2 { get; set; }

    public int? SettedBoost3 { get; set; }

    public string TextEn { get; set; }

    public string TextRu { get; set; }

    public string TextGe { get; set; }

    public string TextFr { get; set; }

    public string TextSp { get; set; }

    public string TextCh { get; set; }

    public string TextKr { get; set; }

    public string TextJpn { get; set; }
}
