/*
 * Exercises CtrlAccountStatement against the database. Movements are inserted through Movement,
 * read back per subaccount, currency and national flag, and summed; shipping fees are also updated
 * by shipment id and adjustments checked. Each test derives its subaccount (and shipment) id from
 * the current millisecond: 900–1899 in one test and 1900–2899 in the other, so the two tests'
 * movements never share a subaccount.
 */
using System;
using System.Linq;
using DrariLix.DAL;
using DrariLix.Models;
using Xunit;

namespace DrariLix.Tests
{
    public class AccountStatementTests
    {
        /// <summary>
        /// Builds an unsaved movement with a fixed 0.16 tax rate, empty notes and payment form, and
        /// "admin" as both creator and vendor; the caller picks the scope, the type and the signed
        /// amount.
        /// </summary>
        static AccountStatement Movement(long subaccountId, long shipmentId, decimal amount, string currency, bool national, AccountStatementTransactionType type)
        {
            var movement = new AccountStatement
            {
                SubaccountId = subaccountId, ShipmentId = shipmentId, Date = DateTime.Now, TaxRate = 0.16m,
                IsANationalTransaction = national, TransactionType = type, Notes = "", PaymentForm = ""
            };
            movement.TransactionMoney.Amount = amount;
            movement.TransactionMoney.Currency = currency;
            movement.CreatedByUser.UserName = "admin";
            movement.VendorUser.UserName = "admin";
            return movement;
        }

        [Fact]
        public void ThePrepaidBalanceSumsTheMovementsOfOneCurrencyAndScope()
        {
            var ctrl = new CtrlAccountStatement();
            long subaccount = 900 + DateTime.Now.Millisecond;
            Assert.True(ctrl.InsertAccountStatement(Movement(subaccount, 0, 1000m, "MXN", true, AccountStatementTransactionType.PREPAID_CREDIT)));
            Assert.True(ctrl.InsertAccountStatement(Movement(subaccount, 77001, -250.5m, "MXN", true, AccountStatementTransactionType.SHIPPING_FEE)));
            Assert.True(ctrl.InsertAccountStatement(Movement(subaccount, 0, 300m, "USD", true, AccountStatementTransactionType.PREPAID_CREDIT)));
            Assert.True(ctrl.InsertAccountStatement(Movement(subaccount, 0, 400m, "MXN", false, AccountStatementTransactionType.PREPAID_CREDIT)));

            // Only the MXN national movements are summed: 1000 − 250.5 = 749.5. The USD credit and
            // the 400 non-national credit are left out, and expecting the fee second relies on
            // rows coming back in insertion order.
            var national = ctrl.GetAccountStatementBySubaccountIdAndCurrency(subaccount, "MXN", true).ToList();
            Assert.Equal(749.5m, national.Sum(m => m.TransactionMoney.Amount));
            Assert.Equal(AccountStatementTransactionType.SHIPPING_FEE, national[1].TransactionType);
            // The 400 MXN credit inserted with national = false is alone in its scope, so that sum
            // is exactly 400.
            Assert.Equal(400m, ctrl.GetAccountStatementBySubaccountIdAndCurrency(subaccount, "MXN", false).Sum(m => m.TransactionMoney.Amount));
        }

        [Fact]
        public void AnAdjustmentIsSeenOnceAndCancellingChangesOnlyTheShippingFee()
        {
            var ctrl = new CtrlAccountStatement();
            long subaccount = 1900 + DateTime.Now.Millisecond, shipment = 88000 + DateTime.Now.Millisecond;
            var fee = Movement(subaccount, shipment, -500m, "MXN", true, AccountStatementTransactionType.SHIPPING_FEE);
            var overweight = Movement(subaccount, shipment, -80m, "MXN", true, AccountStatementTransactionType.BILLING_ADJUSTMENT_OVERWEIGHT);
            Assert.True(ctrl.InsertAccountStatement(fee));
            // The check is false until the adjustment row itself is inserted; the earlier shipping
            // fee for the same shipment does not count as a charged adjustment.
            Assert.False(ctrl.HasChargedAdjustment(overweight));
            Assert.True(ctrl.InsertAccountStatement(overweight));
            Assert.True(ctrl.HasChargedAdjustment(overweight));

            // Setting the fee to 0 must leave the −80 adjustment as it is, so the scope sums to 0
            // + (−80) = −80. An id with no movements is expected to return false.
            Assert.True(ctrl.UpdateAmountByShipmentId(shipment, 0));
            Assert.Equal(-80m, ctrl.GetAccountStatementBySubaccountIdAndCurrency(subaccount, "MXN", true).Sum(m => m.TransactionMoney.Amount));
            Assert.False(ctrl.UpdateAmountByShipmentId(-5, 0));
        }
    }
}
