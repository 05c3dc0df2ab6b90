/*
 * Pairs an integer check flag with the list of per-product overship rows.
 */
using System.Collections.Generic;

namespace WMS.Domain.Response
{
    public class ResponseCargoListProductOvership
    {
        public int checkCargolistProductOvership { get; set; }
        public List<CargoListProductOvership> cargoListProductOvership { get; set; }
    }
}
