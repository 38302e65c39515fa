/*
 * Holds accounting event names as string keys for the module bus, plus a get-only argument that
 * carries one InvoiceCompany set in its constructor.
 */
using PELDEBEX.Client.Framework.Accounting.Database.Global;

namespace PELDEBEX.Client.Framework.Accounting.Global
{
    public static class AccountingModuleInfo
    {
        public const string InvoiceItemChanged = "Accounting.InvoiceItemChanged";
        public const string InvoiceCompanyChanged = "Accounting.InvoiceCompanyChanged";
    }

    public class InvoiceCompanyEventArgs : System.EventArgs
    {
        public InvoiceCompanyEventArgs(InvoiceCompany invoiceCompany)
        {
            InvoiceCompany = invoiceCompany;
        }

        public InvoiceCompany InvoiceCompany { get; }
    }
}
