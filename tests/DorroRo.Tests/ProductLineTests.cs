/*
 * Exercises the ProductLine binding from end to end. It covers opening sessions and reporting
 * their errors, then the services for the catalogue, the ATC tree, contra-indications,
 * interactions, posology, prescription analysis, documents and reimbursement. The last error is
 * static state, and GetProduct hands back a session already opened for an id. For that reason the
 * session test first disposes the HTML session and resets the last error at its end. All tests
 * share one LogFolder fixture, so the profile folder for the log exists before ProductLine's first
 * call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using DorroRo.Domain;
using DorroRo.Services;
using Xunit;

namespace DorroRo.Tests
{
    /// <summary>
    /// The log folder of the user profile, made (and removed after) when missing: ProductLine starts
    /// its log once, at its first call.
    /// </summary>
    public class LogFolder : IDisposable
    {
        private readonly string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".Dalverex");
        /// <summary>
        /// True when the constructor had to create the folder. Dispose removes the folder only in
        /// that case, so a folder the user already had stays in place.
        /// </summary>
        private readonly bool made;
        public string Log { get { return Path.Combine(folder, "dorroro-log.txt"); } }

        public LogFolder()
        {
            made = !Directory.Exists(folder);
            Directory.CreateDirectory(folder);
        }
        public void Dispose() { if (made) Directory.Delete(folder, true); }
    }

    /// <summary>
    /// The jobs of the drug-database binding, opened as 002's views open it, over the engine
    /// stand-in of stubs/native/dorroro and its data set (ids 300-306 products, 400-407 packs).
    /// </summary>
    public class ProductLineTests : IClassFixture<LogFolder>
    {
        private const int ALGIDOL = 300, IBUFENE = 302, COAGULIX = 303, ASPIRAL = 304, ERECTAN = 305, NITRALONG_PACK = 407;
        private readonly LogFolder logFolder;
        private readonly ProductLine product = ProductLine.GetProduct(ProductLineID.DALVEREX);

        public ProductLineTests(LogFolder logFolder) { this.logFolder = logFolder; }

        [Fact]
        public void Session_OpensInstalledProductWithoutLicenceAndReportsMissingEngine()
        {
            Assert.Equal(new[] { ProductLineID.DALVEREX, ProductLineID.PDF_Dalverex_HTML }, ProductLine.GetInstalledProducts());
            Assert.Equal("Dalverex", ProductLine.GetName(ProductLineID.DALVEREX));
            Assert.False(string.IsNullOrEmpty(ProductLine.GetHelperVersion()));
            Assert.Equal("2026.12", ProductLine.GetAppVersion(ProductLineID.DALVEREX));

            ProductLine.GetProduct(ProductLineID.PDF_Dalverex_HTML).Dispose(); // a fresh session, not one another test opened
            DorroRoError err = DorroRoError.DORRORO_OK;
            // The ref overload still returns a session although err reports a missing licence, and
            // GetLastErrorCode then reports the same code. A second GetProduct returns the very
            // same object.
            ProductLine html = ProductLine.GetProduct(ProductLineID.PDF_Dalverex_HTML, ref err);
            Assert.NotNull(html);
            Assert.Equal(DorroRoError.DORRORO_NO_LICENCE, err);
            Assert.Same(html, ProductLine.GetProduct(ProductLineID.PDF_Dalverex_HTML));
            Assert.Equal("1.0.0", html.Version);
            Assert.True(html.ApiIsPresent("DorroRo_initEx"));
            Assert.Equal(DorroRoError.DORRORO_NO_LICENCE, ProductLine.GetLastErrorCode());

            err = DorroRoError.DORRORO_OK;
            // An id whose library cannot be found gives null and DORRORO_DIR_API. The same message
            // is written to the log file in the fixture's folder.
            Assert.Null(ProductLine.GetProduct(ProductLineID.ABU_DHABI_PRODUCTID, ref err));
            Assert.Equal(DorroRoError.DORRORO_DIR_API, err);
            Assert.Equal(DorroRoError.DORRORO_DIR_API, ProductLine.GetLastErrorCode());
            Assert.Contains("impossible de localiser dorroro.dll", ProductLine.GetLastErrorMessage());
            // The log lies in the user profile even where USERPROFILE is unset.
            Assert.Contains("impossible de localiser dorroro.dll", File.ReadAllText(logFolder.Log));
            // The last error stays set until it is reset, and ResetLastError brings it back to
            // DORRORO_OK.
            ProductLine.ResetLastError();
            Assert.Equal(DorroRoError.DORRORO_OK, ProductLine.GetLastErrorCode());
        }

        /// <summary>
        /// NoInlining keeps the disposed session's reference inside this method's own frame. Once
        /// the method returns, nothing in the test method still roots that session when the
        /// collector runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OpenAndDispose()
        {
            DorroRoError err = DorroRoError.DORRORO_OK;
            ProductLine.GetProduct(ProductLineID.PDF_Dalverex_HTML, ref err).Dispose();
        }

        [Fact]
        public void Session_DisposedProductLeavesLibraryToLaterSessions()
        {
            OpenAndDispose();
            ProductLine later = ProductLine.GetProduct(ProductLineID.PDF_Dalverex_HTML);
            // Collecting and running finalizers after the dispose checks that finalizing the old
            // session does not take the native library away from the session opened after it.
            GC.Collect();
            GC.WaitForPendingFinalizers();

            Assert.True(later.ApiIsPresent("DorroRo_getLastErrorCode"));
        }

        [Fact]
        public void Catalogue_FindsProductsPacksMoleculesAndCommonNameGroups()
        {
            // As the search of DalverexContent: accents removed, products of type 0 (new ProductType[1]).
            ProductList products = product.GetService<ProductService>().SearchByNameWithTypes("algidol", new ProductType[1]);
            Assert.Equal(new[] { "ALGIDOL 500 mg cp" }, products.Select(p => p.Name));
            Assert.Equal(new[] { "3400900000300", "3400900000301" },
                product.GetService<PackService>().SearchByProductId(products[0].Id).Select(p => p.Cip13));
            // The same name filtered to veterinary products finds nothing, so the type array does
            // restrict the search.
            Assert.Empty(product.GetService<ProductService>().SearchByNameWithTypes("algidol", new[] { ProductType.PRODUCTTYPE_VETERINARY }));

            // A query without the accent finds the accented molecule PARACÉTAMOL, and two products
            // contain it.
            Molecule molecule = product.GetService<MoleculeService>().SearchByName("Paracetamol").Single();
            Assert.Equal("PARACÉTAMOL", molecule.Name);
            Assert.Equal(2, product.GetService<ProductService>().SearchByMoleculeId(molecule.Id).Count);

            CommonNameGroup group = product.GetService<CommonNameGroupService>().SearchByName("ibuprofene 400").Single();
            Assert.Equal("Ibuprofène 400 mg comprimé", group.PublicName);
            // The group is found from a shortened, unaccented query, and it holds only IBUFENE.
            Assert.Equal(new[] { IBUFENE }, product.GetService<ProductService>().SearchByCommonNameGroupId(group.Id).Select(p => p.Id));
        }

        [Fact]
        public void Atc_WalksTreeFromRootAndSearchesByNameAndCode()
        {
            AtcService atcs = product.GetService<AtcService>();
            Atc root = atcs.GetRootNode();
            // The root's children come back listed by code in alphabetical order.
            Assert.Equal(new[] { "B", "C", "G", "M", "N" }, atcs.GetChildren(root.Id).Select(a => a.Code));

            // A name search may return several nodes, so Single keeps the one coded N02. Its
            // products are ALGIDOL and 301.
            Atc analgesics = atcs.SearchByName("analgesiques").Single(a => a.Code == "N02");
            Assert.Equal(new[] { ALGIDOL, 301 }, product.GetService<ProductService>().SearchByAtcId(analgesics.Id).Select(p => p.Id));

            // Code search ignores case: n02be01 finds a node whose parent is N02BE and which has
            // no children of its own.
            Atc paracetamol = atcs.SearchByCode("n02be01").Single();
            Assert.Equal("PARACÉTAMOL", paracetamol.Name);
            Assert.Equal("N02BE", atcs.GetParent(paracetamol.Id).Code);
            Assert.Empty(atcs.GetChildren(paracetamol.Id));
        }

        [Fact]
        public void Clinical_ContraIndicationsInteractionsAndPosology()
        {
            ContraIndicationProductCoupleList cis = product.GetService<ContraIndicationService>().SearchByProductId(IBUFENE);
            // Both contra-indications come back in this order, and each of them is absolute.
            Assert.Equal(new[] { "Ulcère gastroduodénal en évolution", "Grossesse (à partir du début du 6e mois)" },
                cis.Select(c => c.ContraIndication.Name));
            Assert.All(cis, c => Assert.Equal(ContraIndicationType.CONTRAINDICATIONTYPE_ABSOLUTE, c.Type));

            InteractionService interactions = product.GetService<InteractionService>();
            // Asked for with TAKE_INTO_ACCOUNT, the pair comes back as one couple of severity
            // DISADVISES_ASSOCIATION. Asked for with CONTRAINDICATIONS, it gives no couple.
            // ProductA is COAGULIX although it was passed second.
            InteractionCouple couple = interactions.GetInteractionCouplesForProductIds(new[] { ASPIRAL, COAGULIX },
                InteractionSeverityType.INTERACTIONSEVERITYTYPE_TAKE_INTO_ACCOUNT).InteractionCoupleList.Single();
            Assert.Equal(InteractionSeverityType.INTERACTIONSEVERITYTYPE_DISADVISES_ASSOCIATION, couple.Severity);
            Assert.Equal(COAGULIX, couple.ProductA.Id);
            Assert.Equal("ANTIVITAMINES K", couple.DrugInteractionClassA.Name);
            Assert.StartsWith("Majoration du risque hémorragique", couple.RiskComment);
            Assert.Empty(interactions.GetInteractionCouplesForProductIds(new[] { ASPIRAL, COAGULIX },
                InteractionSeverityType.INTERACTIONSEVERITYTYPE_CONTRAINDICATIONS).InteractionCoupleList);

            PosologyService posology = product.GetService<PosologyService>();
            Assert.Contains("sans dépasser 6 comprimés par jour", posology.GetAmmPosologyByProductId(ALGIDOL));
            // A product without posology text gives an empty string, not null.
            Assert.Equal("", posology.GetAmmPosologyByProductId(306));
        }

        [Fact]
        public void PrescriptionAnalysis_AlertsBothLinesOfInteractingProducts()
        {
            DrugPrescriptionAnalysisService analysis = product.GetService<DrugPrescriptionAnalysisService>();
            // The first argument is the dose, since the second line's 2 returns as Dose 2.0. The
            // NITRALONG line names a pack, marked by DRUGTYPE_PACK, while the other lines name
            // products.
            string[] lines =
            {
                analysis.PrescriptionLineFromObjToJson(1, 0, PosologyFrequencyType.POSOLOGYFREQUENCYTYPE_PER_DAY, new int[0], new int[0], ERECTAN, DrugType.DRUGTYPE_PRODUCT),
                analysis.PrescriptionLineFromObjToJson(2, 0, PosologyFrequencyType.POSOLOGYFREQUENCYTYPE_PER_DAY, new int[0], new int[0], NITRALONG_PACK, DrugType.DRUGTYPE_PACK),
                analysis.PrescriptionLineFromObjToJson(1, 0, PosologyFrequencyType.POSOLOGYFREQUENCYTYPE_PER_DAY, new int[0], new int[0], ALGIDOL, DrugType.DRUGTYPE_PRODUCT),
            };

            List<PrescriptionLineAnalysis> analysed = analysis.GetAlerts("", lines).PrescriptionLineAnalysisList.ToList();

            // Lines come back in prescription order, and the pack line is named after the pack.
            Assert.Equal(new[] { "ÉRECTAN 50 mg cp pellic", "NITRALONG 20 mg gél LP B/60", "ALGIDOL 500 mg cp" }, analysed.Select(l => l.Drug.Name));
            Assert.Equal(2.0, analysed[1].Dose);
            Alert alert = analysed[0].AlertList.Single();
            Assert.Equal(SeverityLevel.SEVERITYLEVEL_LEVEL_4, alert.Severity);
            Assert.EndsWith("Contre-indication", alert.Title);
            // The alert links ERECTAN to product 306 rather than to pack 407, which the line gave.
            // The NITRALONG line carries an alert with the same title, and the ALGIDOL line has
            // none.
            Assert.Equal(new[] { ERECTAN, 306 }, alert.RelatedElementList.Select(r => r.Id));
            Assert.Equal(alert.Title, analysed[1].AlertList.Single().Title);
            Assert.Empty(analysed[2].AlertList);
        }

        [Fact]
        public void Documents_MonographOfPackGivesItsUrl()
        {
            PackList packs = product.GetService<PackService>().SearchByProductId(ALGIDOL);
            // The monograph is looked up by pack, yet its URL ends in the product id 300. Pack 407
            // has no monograph, and the service returns null for it.
            Document mono = product.GetService<DocumentService>().GetMonoForPackId(packs[0].Id);
            Assert.Equal(DocumentType.DOCUMENTTYPE_MONO, mono.Type);
            Assert.Equal("http://127.0.0.1/dorroro/documents/mono/300.htm", mono.UrlAsString);
            Assert.Equal(mono.UrlAsString, mono.URL.AbsoluteUri);
            Assert.Null(product.GetService<DocumentService>().GetMonoForPackId(NITRALONG_PACK));
        }

        [Fact]
        public void Reimbursement_PricesRateAndScheduleOfPack()
        {
            PackService packs = product.GetService<PackService>();
            Pack pack = packs.SearchById(400);
            Assert.Equal(2.22f, pack.PublicPrice);
            Assert.Equal(RefundRate.REFUNDRATE__65, pack.RefundingRate);
            Assert.Equal(RefundRate.REFUNDRATE__65, packs.GetRefundingRate(400, 0));

            PackageReimbursementCouple schedule = packs.GetReimbursementSchedule(new[] { 400 },
                ReimbursementScheduleFilter.REIMBURSEMENTSCHEDULEFILTER_NONE).Single();
            Assert.Equal(400, schedule.Pack.Id);
            // The price schedule lists 2.22 then 2.18. The first reimbursement item's refund base
            // equals the pack's public price.
            Assert.Equal(new[] { 2.22f, 2.18f }, schedule.PriceScheduleItemList.Select(i => i.PublicPrice));
            PackageReimbursementScheduleItem first = schedule.ReimbursementScheduleItemList[0];
            Assert.Equal(new DateTime(2024, 1, 1, 0, 0, 0, DateTimeKind.Utc), first.StartDate);
            Assert.Equal(2.22f, first.RefundBase);
            // The second reimbursement item's end date reads back as default(DateTime).
            Assert.Equal(default(DateTime), schedule.ReimbursementScheduleItemList[1].EndDate);
        }
    }
}
