/*
 * Empty type that InvoiceCompanyEventArgs carries as its payload.
 */
namespace PELDEBEX.Client.Framework.Accounting.Database.Global
{
    public class InvoiceCompany
    {
    }
}
