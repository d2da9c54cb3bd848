/// <summary>
/// Purchase receipt record holding transaction ID, receipt text and product ID as settable strings.
/// </summary>
public interface IMtxReceipt
{
    string TransactionId { get; set; }
    string Receipt { get; set; }
    string ProductId { get; set; }
}
