namespace DVR.Services {
  /// <summary>
  /// Data of the running product. InterPoolId is the partner id that the promo links carry as
  /// "?hid=".
  /// </summary>
  public class ProductData {
    public static ProductData Instance { get; } = new ProductData();

    public int InterPoolId { get; set; }
  }
}
