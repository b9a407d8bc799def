/*
 * Holds one asset's version record as public fields with no behaviour. The version starts as "0",
 * and every flag starts as false until set elsewhere.
 */
namespace PrireLin.Managers.Helper
{
    /// <summary>
    /// 版本控制对象
    /// [name="nimbusminersimple"][size="160789"][crc32="3360575948"][bundle="True"][type="font"][level="2"][useDefaultDeps="False"][name="nimbusminersimple"][version="4.3719172"][crc32="3360575948"][size="160789"][deps="arial"]
    /// </summary>
    public class VersionVO
    {
        public string id;
        public string url;
        public string version = "0";
        public string level;
        public bool imDownload;
        public bool isEncrypted;
        public bool shouldUpdate;       //loader未更新
        public bool existCacheVersion;  //表示在老的缓存目录里面能找到该文件
        public bool isAssetsBundle;
    }
}
