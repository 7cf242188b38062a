// Stand-in for the host's product information interface (CB_ProductInfo.dll), which cannot be had
// here: a product tells the host its identity and the files it ships.
using System.Collections.Generic;

namespace CB_ProductInfo
{
    public interface ICbProductInfo
    {
        IDictionary<string, string[]> ProductInfos(IDictionary<string, string[]> parameters);
    }
}

namespace CB
{
    /// <summary>
    /// The keys of ProductInfos: identity (id, name, string id, version, ...), the files shipped,
    /// and the files deleted with the last product that ships them.
    /// </summary>
    public static class ProductInfoKeys
    {
        public const string Id = "CB.Id";
        public const string Binaries = "CB.Exp.Bin";
        public const string BinariesDeletedIfLast = "CB.Exp.Bin.DelIfLast";
    }
}
