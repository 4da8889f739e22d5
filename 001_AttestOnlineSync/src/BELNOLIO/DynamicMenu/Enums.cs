/*
 * Defines the module codes that MenuItem.Module takes, and the exception that
 * DynamicMenuHelper.SaveMenu throws for a duplicate menu name.
 */
using System;
using System.ComponentModel;

namespace BELNOLIO.DynamicMenu
{
    public class Enums
    {
        /// <summary>
        /// Numbers 0–19 are explicit, each with a Swedish Description. MenuItem.ModuleId writes the
        /// member name rather than the number, so renaming a member changes the XML output.
        /// </summary>
        public enum Modules
        {
            [Description("Kund")] REG_ID_CUSTOMER = 0,
            [Description("Leverantör")] REG_ID_SUPPLIER = 1,
            [Description("Offert")] REG_ID_OFFER = 2,
            [Description("Order")] REG_ID_ORDER = 3,
            [Description("Faktura")] REG_ID_INVOICE = 4,
            [Description("Leverantörsfaktura")] REG_ID_SUPPLIER_INVOICE = 5,
            [Description("Artikel")] REG_ID_ARTICLE = 6,
            [Description("Projekt")] REG_ID_PROJEKT = 7,
            [Description("Konto")] REG_ID_ACCOUNT = 8,
            [Description("Kundrabatt")] REG_ID_DISCOUNT_AGREEMENT = 9,
            [Description("Inventering")] REG_ID_INVENTORY_ARTICLE = 10,
            [Description("Manuell inleverans")] REG_ID_MANUAL_DELIVERY_IN = 11,
            [Description("Manuell utleverans")] REG_ID_MANUAL_DELIVERY_OUT = 12,
            [Description("Beställning")] REG_ID_BOOKING = 13,
            [Description("Inköpspriser")] REG_ID_PRICE = 14,
            [Description("Medlem")] REG_ID_MEMBER = 15,
            [Description("Följesedel")] REG_ID_DELIVERY_NOTE = 16,
            [Description("Kundinbetalning")] REG_ID_CUSTOMERPAYMENT = 17,
            [Description("Leverantörsutbetalning")] REG_ID_SUPPLIERPAYMENT = 18,
            [Description("Verifikationer")] REG_ID_VERIFICATION = 19,
        }
    }

    /// <summary>
    /// Lets callers of SaveMenu catch a duplicate menu name separately from general save failures.
    /// </summary>
    public class MenuItemExistsException : Exception
    {
        public MenuItemExistsException(string msg) : base(msg) { }
    }
}
