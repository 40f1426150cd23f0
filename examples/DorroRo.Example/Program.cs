/*
 * Console example of the DorroRo drug engine. It gets the DALVEREX product line and prints its
 * name, version and status. It then prints the ATC tree depth-first with PrintAtc, and lists the
 * products matching a name with the packs of each. Every query goes through a service obtained
 * from the product line, so GetProduct must succeed first; on failure the error code and last
 * message go to stderr and the exit code is 1.
 */
using System;
using DorroRo;
using DorroRo.Domain;
using DorroRo.Services;

namespace DorroRo.Example
{
    /// <summary>
    /// Opens the drug database, walks the ATC tree from its root, then searches a product by name
    /// (first argument, "algidol" by default) and prints its packs.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            DorroRoError err = DorroRoError.DORRORO_OK;
            ProductLine product = ProductLine.GetProduct(ProductLineID.DALVEREX, ref err);
            if (product == null)
            {
                Console.Error.WriteLine("Base de médicaments indisponible : " + err + " " + ProductLine.GetLastErrorMessage());
                return 1;
            }
            Console.WriteLine(ProductLine.GetName(ProductLineID.DALVEREX) + " " + product.Version + " (" + err + ")");

            AtcService atcService = product.GetService<AtcService>();
            PrintAtc(atcService, atcService.GetRootNode().Id, 0);

            string search = args.Length > 0 ? args[0] : "algidol";
            foreach (Product found in product.GetService<ProductService>().SearchByName(search))
            {
                Console.WriteLine(found.Name);
                foreach (Pack pack in product.GetService<PackService>().SearchByProductId(found.Id))
                    Console.WriteLine("  " + pack.Cip13 + "  " + pack.Name + "  " + pack.PublicPrice.ToString("0.00") + " EUR");
            }
            return 0;
        }

        private static void PrintAtc(AtcService atcService, int parentId, int depth)
        {
            foreach (Atc atc in atcService.GetChildren(parentId))
            {
                // Each level adds two spaces of indent, so a node at depth 2 is preceded by four
                // spaces.
                Console.WriteLine(new string(' ', depth * 2) + atc.Code + " - " + atc.Name);
                PrintAtc(atcService, atc.Id, depth + 1);
            }
        }
    }
}
