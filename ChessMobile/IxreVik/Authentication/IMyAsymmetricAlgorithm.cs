namespace IxreVik.Authentication
{
    /// <summary>
    /// 非对称签名算法：签名、验签与导出公钥
    /// </summary>
    internal interface IMyAsymmetricAlgorithm
    {
        /// <summary>
        /// True only when the signature matches the data; SignData produces such signatures.
        /// </summary>
        bool VerifyData(byte[] data, byte[] signature);

        byte[] SignData(byte[] data);

        string GetPublicKey();
    }
}
