// 替身：代替第三方库 OfficeOpenXmlCrypto（没有注册源提供它），只有 ExcelToDataSet 用到的部分。
// 带密码的工作簿（OLE2 文件内含 EncryptionInfo，Excel 以密码保存 .xlsx/.slpd 时即是如此）交给 NPOI 的解密器按密码解密，
// 密码为空或错误时抛出异常；其他文件（.xls、普通 .xlsx）原样读出。
using System;
using System.IO;
using NPOI.POIFS.Crypt;
using NPOI.POIFS.FileSystem;

namespace OfficeOpenXmlCrypto
{
    public class OfficeCryptoStream : MemoryStream
    {
        public OfficeCryptoStream(Stream stream, string password) : base(Decrypt(stream, password), false)
        {
        }

        private static byte[] Decrypt(Stream stream, string password)
        {
            byte[] data;
            using (MemoryStream source = new MemoryStream())
            {
                using (stream)
                {
                    stream.CopyTo(source);
                }
                data = source.ToArray();
            }
            if (data.Length < 8 || BitConverter.ToUInt64(data, 0) != 0xE11AB1A1E011CFD0UL)
            {
                return data;
            }
            POIFSFileSystem fs = new POIFSFileSystem(new MemoryStream(data));
            if (!fs.Root.HasEntry("EncryptionInfo"))
            {
                return data;
            }
            Decryptor decryptor = Decryptor.GetInstance(new EncryptionInfo(fs));
            if (!decryptor.VerifyPassword(password))
            {
                throw new UnauthorizedAccessException("Wrong password");
            }
            using (MemoryStream plain = new MemoryStream())
            {
                using (Stream decrypted = decryptor.GetDataStream(fs))
                {
                    decrypted.CopyTo(plain);
                }
                return plain.ToArray();
            }
        }
    }
}
