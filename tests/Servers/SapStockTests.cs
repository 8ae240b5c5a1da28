/*
 * Exercises the stock availability web client. Each call points the shared settings at a local
 * port and sends one header for one customer with a list of lines. The tests check the answer for
 * each line, the refusal when the token is empty, order lines passed to HN_SapStock as native
 * memory addresses, and a call to an unreachable port. The settings object is static and shared,
 * so every test sets the address itself before it builds a client.
 */
using System.Net;
using Xunit;
using StockSettings = WebServices.SAP_STOCK.Settings;

namespace Tests.Servers
{
    /// <summary>
    /// The SAP stock availability query (051_App, CML_WS_QuotationSoftware) answered by the SOAP
    /// stand-in that .ci/hosts/sapstock.sh starts; the client's address is its setting.
    /// </summary>
    public class SapStockTests
    {
        private static tStockAvailabilityResponse Ask(string token, params tStockAvailabilityLineQuery[] lines)
        {
            // The address is set on every call because ServiceDownFailsTheQuery changes the same
            // shared setting to port 1.
            StockSettings.Default.CML_WS_QuotationSoftware_Url = "http://127.0.0.1:8095/";
            var client = new CML_WS_QuotationSoftware();
            return client.StockAvailabilty(new tStockAvailabilityQuery
            {
                Token = token,
                StockAvailabilityQueryList = new[]
                {
                    new tStockAvailabilityHeaderQuery { qSoldTo = "100200", qSalesOrganization = "NL01", qDistributionChannel = "10", qItemList = lines }
                }
            });
        }

        private static tStockAvailabilityLineQuery Line(int id, string reference, string finish, decimal quantity)
        {
            return new tStockAvailabilityLineQuery { qIdItem = id, qReference = reference, qSurfaceFinish = finish, qQuantityRequested = quantity, qUnitOfMesure = "PCE" };
        }

        [Fact]
        public void StockQueryIsAnsweredPerLine()
        {
            // Both lines ask for the same reference in two finishes, and the answers come back in
            // the order sent, keyed by IdItem.
            tStockAvailabilityResponse response = Ask("token", Line(1, "ALU-4711", "RAL9016", 13), Line(2, "ALU-4711", "ANOD-C0", 20));

            tStockAvailabilityHeaderResponse header = Assert.Single(response.StockAvailabilityResponseList);
            Assert.Equal("100200", header.SoldTo);
            Assert.Equal(2, header.ItemList.Length);
            tStockAvailabilityLineResponse first = header.ItemList[0], second = header.ItemList[1];
            Assert.Equal(1, first.IdItem);
            Assert.Equal(18m, first.QuantityOrdered); // whole packages of 6
            Assert.True(first.IsAvailable);
            Assert.Equal(2, second.IdItem);
            Assert.False(second.IsAvailable); // 24 asked for, 18 in stock
            Assert.False(second.IsError);
        }

        [Fact]
        public void UnknownReferenceAndMissingTokenAreErrors()
        {
            tStockAvailabilityLineResponse line = Ask("token", Line(1, "NOPE", "", 1)).StockAvailabilityResponseList[0].ItemList[0];
            Assert.True(line.IsError);
            Assert.Equal("UNKNOWN_REFERENCE", line.ErrorCode);

            // A missing token is reported in ErreurWS on a normal response that has no result
            // list, not as a fault.
            tStockAvailabilityResponse refused = Ask("", Line(1, "ALU-4711", "RAL9016", 1));
            Assert.Equal("Token missing", refused.ErreurWS);
            Assert.Null(refused.StockAvailabilityResponseList);
        }

        // The order article list's availability check (HN_SapStock, as Dlg_WU_OrderArticleList
        // makes it) for the customer of the shipped settings (Program/Ccs.ini): two order lines, by
        // their addresses, answered by the stand-in.
        [Fact]
        public unsafe void OrderLinesAvailabilityIsAnsweredByTheService()
        {
            StockSettings.Default.CML_WS_QuotationSoftware_Url = "http://127.0.0.1:8095/";
            Assert.True(Kernel.dotnet.WebServices.HN_SapStock.AreCustomerInformationsValid());
            var lines = new System.Collections.Generic.List<string>();
            foreach (var (reference, finish, quantity) in new[] { ("ALU-4711", "RAL9016", 13), ("ALU-4711", "ANOD-C0", 20) })
            {
                // The native record is allocated and zeroed, so its codes and quantity start empty
                // before they are filled in.
                var line = (H_OrderPieceArticle*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(H_OrderPieceArticle));
                *line = default(H_OrderPieceArticle);
                line->_h_orderArticle.quantityToOrder = quantity;
                Code(line->GetArticleId()->GetCode(), reference);
                Code(line->GetSurfaceFinish()->GetDbId()->GetCode(), finish);
                // Each line is identified by its address written as hexadecimal text, and the
                // OrderPtr column of the result must echo the same strings in the same order.
                lines.Add(((System.IntPtr)line).ToInt64().ToString("X"));
            }
            using (var query = new Kernel.dotnet.WebServices.HN_SapStock())
            {
                query.FillParameters(lines, true, true);
                var result = query.GetAvailabilitiesOf();

                Assert.Equal(lines, result["OrderPtr"]);
                // These are the same quantities as in StockQueryIsAnsweredPerLine, 13 and 20, so
                // the first line is available and the second is not.
                Assert.Equal(new[] { "OK", "NO" }, result["ErrorCode"]);
            }
        }

        // A code as the order windows write it into the line's id.
        private static unsafe void Code(sbyte* target, string code)
        {
            // Each char is narrowed to one byte, and the target needs room for the code plus the
            // zero terminator written next.
            for (int i = 0; i < code.Length; i++) target[i] = (sbyte)code[i];
            target[code.Length] = 0;
        }

        [Fact]
        public void ServiceDownFailsTheQuery()
        {
            // Port 1 on the local host is expected to refuse the connection, which the client
            // raises as a WebException instead of returning an error response.
            StockSettings.Default.CML_WS_QuotationSoftware_Url = "http://127.0.0.1:1/";
            var client = new CML_WS_QuotationSoftware();

            Assert.Throws<WebException>(() => client.StockAvailabilty(new tStockAvailabilityQuery { Token = "token" }));
        }
    }
}
