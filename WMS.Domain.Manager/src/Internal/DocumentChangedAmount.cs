/*
 * Holds one amount change for a document position detail: the detail's id, its product code, and
 * the amount before and after the change, each kept in a private field behind a plain get/set
 * property.
 */
namespace WMS.Domain.Manager.Internal
{
  public class DocumentChangedAmount
    {

    private int _document_position_detail_id;
    public int Document_position_detail_id
    {
        get { return _document_position_detail_id; }
        set { _document_position_detail_id = value; }
    }
    private string _product_code;
    public string Product_code
    {
        get { return _product_code; }
        set { _product_code = value; }
    }
    private decimal _new_Amount;

    public decimal New_Amount
    {
        get { return _new_Amount; }
        set { _new_Amount = value; }
    }

    private decimal _old_Amount;

    public decimal Old_Amount
    {
        get { return _old_Amount; }
        set { _old_Amount = value; }
    }

    }
}
