namespace WMS.Domain.Manager.Print.Enums
{
    /// <summary>
    /// Print template types as stored in print_template_type_id; the default templates are made in
    /// this order (1 proof of delivery, 2 document, 3 inventory).
    /// </summary>
    public enum PrintTemplateTypes
    {
        PROOF_OF_DELIVERY = 1,
        DOCUMENT = 2,
        INVENTORY = 3
    }
}
