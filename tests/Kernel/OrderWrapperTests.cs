/*
 * Wraps zeroed native order, part and job structs, some with a few fields set. It checks the
 * values the wrappers derive, and that lists read from the kernel are built once and then returned
 * as the same instance.
 */
using System;
using System.Runtime.InteropServices;
using Kernel.dotnet.wrapper;
using Xunit;

namespace Tests.KernelParts
{
    public class OrderWrapperTests
    {
        private static unsafe T* Zeroed<T>() where T : unmanaged
        {
            byte* p = (byte*)Marshal.AllocHGlobal(sizeof(T));
            for (int i = 0; i < sizeof(T); i++) p[i] = 0;
            return (T*)p;
        }

        [Fact]
        public unsafe void Order_ReportValuesOfItsPieceArticles()
        {
            H_OrderPieceArticle* native = Zeroed<H_OrderPieceArticle>();
            native->_h_orderArticle.price.gross = 2.346;
            native->_h_orderArticle.price.net = 1.5;
            native->_h_orderArticle.quantityPackageUnit = 4;
            var article = new OrderPieceArticle((H_OrderArticle*)native);
            // unit prices are rounded to the administration's decimals, totals multiply the rounded unit
            Assert.Equal(2.35, article.UnitGrossPrice);
            Assert.Equal(9.4, article.TotalGrossPrice, 9);
            Assert.Equal(6.0, article.TotalNetPrice);
            // the article's permanent data is read once (initHP)
            Assert.Equal(0, article.OfferLevel);
            Assert.Equal("", article.OrderNumber);

            var order = new Order(Zeroed<H_OrderNew>());
            Assert.Empty(order.PieceArticles);
            // The same instance on two reads shows the piece articles are built once.
            Assert.Same(order.PieceArticles, order.PieceArticles);
            Assert.Equal(DateTime.Today, order.CreationDate);
            order.ReleaseComponents();
        }

        [Fact]
        public unsafe void Parts_FillTheirArticleValuesWhenBuilt()
        {
            var piece = new PiecePart(Zeroed<H_PiecePart>());
            Assert.Equal("", piece.Description);
            Assert.Empty(piece.Times);
            piece.ReleaseComponents();

            var frame = new FramePart(Zeroed<H_FramePart>());
            Assert.Equal(0, frame.Article2Price);
            Assert.Empty(frame.Article3Materials);
            Assert.Equal(0, frame.Margin);
        }
    
        [Fact]
        public unsafe void Job_ReadsItsCostSuppliersOnce()
        {
            H_Job* native = Zeroed<H_Job>();
            native->totalArea = 12.5;
            var job = new Job(new Kernel.dotnet.HN_JobPtr(native));
            Assert.Equal(12.5, job.TotalArea);
            // the stand-in's jobs have no cost suppliers: no discount is found among their costs
            Assert.Empty(job.CostSuppliers);
            // CostSuppliers is read once and kept. With no suppliers, DiscountPercent stays 0.
            Assert.Same(job.CostSuppliers, job.CostSuppliers);
            Assert.Equal(0.0, job.DiscountPercent);
            job.ReleaseComponents();
        }
    }
}
