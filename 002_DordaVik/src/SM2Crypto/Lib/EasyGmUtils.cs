/*
 * Provides SM2, SM3 and SM4 helpers on BouncyCastle over the curve sm2p256v1. Both SM4 directions
 * go through one private routine, using ECB mode with PKCS7 padding. Both signing entry points
 * share signDer. Verification decodes the public point from bytes. Signing and verification both
 * use the domain built once in the static fields, and both pass their key through withUserId,
 * which decides whether a user ID is attached.
 */
using System;

using Org.BouncyCastle.Asn1.GM;
using Org.BouncyCastle.Asn1.X9;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Signers;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Math.EC;
using Org.BouncyCastle.Security;
/**
*国密算法封装（SM2 / SM3 / SM4），基于 Portable.BouncyCastle
*/
namespace SM2Crypto.Lib
{
    internal static class EasyGmUtils
    {
        /// <summary>
        /// Static readonly: the curve lookup and domain are computed once, when the class is first
        /// used.
        /// </summary>
        private static readonly X9ECParameters x9 = GMNamedCurves.GetByName("sm2p256v1");
        /// <summary>
        /// The domain combines curve, base point G, order N and cofactor H; it wraps both private
        /// and public keys.
        /// </summary>
        private static readonly ECDomainParameters domain = new ECDomainParameters(x9.Curve, x9.G, x9.N, x9.H);

        /*
        * SM4 加密：ECB 模式，PKCS7 填充，key 必须为 16 字节
        */
        public static byte[] sm4Encrypt(byte[] key16, byte[] data)
        {
            return sm4Ecb(true, key16, data);
        }

        /*
        * SM4 解密：ECB 模式，PKCS7 填充；密文长度不是 16 的倍数或填充错误时抛出 InvalidCipherTextException
        */
        public static byte[] sm4Decrypt(byte[] key16, byte[] cipher)
        {
            return sm4Ecb(false, key16, cipher);
        }

        private static byte[] sm4Ecb(bool forEncryption, byte[] key16, byte[] input)
        {
            if (key16 == null)
                throw new ArgumentNullException(nameof(key16));
            if (input == null)
                throw new ArgumentNullException(nameof(input));
            if (key16.Length != 16)
                throw new ArgumentException("SM4 key must be 16 bytes, got " + key16.Length, nameof(key16));

            // PKCS7 always adds 1 to 16 bytes on encryption: a 20-byte input gives 32 bytes, and a
            // 32-byte input gives 48.
            PaddedBufferedBlockCipher cipher = new PaddedBufferedBlockCipher(new SM4Engine(), new Pkcs7Padding());
            cipher.Init(forEncryption, new KeyParameter(key16));
            // DoFinal processes the whole input in one call, padding included.
            return cipher.DoFinal(input);
        }

        /*
        * SM3 摘要（32 字节）
        */
        public static byte[] sm3(byte[] data)
        {
            if (data == null)
                throw new ArgumentNullException(nameof(data));

            SM3Digest digest = new SM3Digest();
            digest.BlockUpdate(data, 0, data.Length);
            // GetDigestSize is 32 for SM3, which matches the documented 32-byte result.
            byte[] hash = new byte[digest.GetDigestSize()];
            digest.DoFinal(hash, 0);
            return hash;
        }

        /*
        * SM3WithSM2 签名。privateKey 为 32 字节原始私钥 D（大端），返回 DER 编码的 SEQUENCE { r, s }
        */
        public static byte[] signSm3WithSm2(byte[] msg, byte[] userId, byte[] privateKey)
        {
            return signDer(msg, userId, privateKey);
        }

        /*
        * 与 signSm3WithSm2 完全相同（同一算法、同一 DER 输出），供 SMUtil.sign(string, sm2key) 使用
        */
        public static byte[] signSm3WithSm2BySM2(byte[] msg, byte[] userId, byte[] privateKey)
        {
            return signDer(msg, userId, privateKey);
        }

        /*
        * SM3WithSM2 验签。sign 为 DER 编码签名；publicKey 为 sm2p256v1 上的点编码（65 字节 04||X||Y，也接受 33 字节压缩格式）。
        * 签名格式错误或不匹配返回 false；公钥无法解码时抛出 ArgumentException（属于配置错误）
        */
        public static bool verifySm3WithSm2(byte[] msg, byte[] userId, byte[] sign, byte[] publicKey)
        {
            if (msg == null)
                throw new ArgumentNullException(nameof(msg));
            if (publicKey == null)
                throw new ArgumentNullException(nameof(publicKey));
            // An empty signature returns false before the key is decoded, so a bad key is not
            // reported in that case.
            if (sign == null || sign.Length == 0)
                return false;

            ECPoint q;
            try
            {
                // DecodePoint chooses uncompressed or compressed format from the leading byte.
                q = x9.Curve.DecodePoint(publicKey);
            }
            catch (Exception ex)
            {
                throw new ArgumentException("Invalid SM2 public key (expected 65-byte 04||X||Y on sm2p256v1)", nameof(publicKey), ex);
            }

            SM2Signer signer = new SM2Signer();
            signer.Init(false, withUserId(new ECPublicKeyParameters(q, domain), userId));
            signer.BlockUpdate(msg, 0, msg.Length);
            return signer.VerifySignature(sign);
        }

        private static byte[] signDer(byte[] msg, byte[] userId, byte[] privateKey)
        {
            if (msg == null)
                throw new ArgumentNullException(nameof(msg));
            if (privateKey == null)
                throw new ArgumentNullException(nameof(privateKey));

            // Sign 1 reads the bytes as an unsigned big-endian number, so a leading byte of 0x80
            // or more does not make D negative. The check then keeps D below the order n; 32 bytes
            // of 0xFF exceed n and are rejected.
            BigInteger d = new BigInteger(1, privateKey);
            if (d.SignValue <= 0 || d.CompareTo(x9.N) >= 0)
                throw new ArgumentException("Invalid SM2 private key: D must be in [1, n-1]", nameof(privateKey));

            SM2Signer signer = new SM2Signer();
            // A fresh SecureRandom gives a new random k for each signature, so two signatures of
            // the same message differ yet both verify.
            ICipherParameters key = new ParametersWithRandom(new ECPrivateKeyParameters(d, domain), new SecureRandom());
            signer.Init(true, withUserId(key, userId));
            signer.BlockUpdate(msg, 0, msg.Length);
            return signer.GenerateSignature();
        }

        // A null or empty userId means SM2Signer's default ID "1234567812345678" (GM/T 0009), not a zero-length ID.
        private static ICipherParameters withUserId(ICipherParameters key, byte[] userId)
        {
            if (userId == null || userId.Length == 0)
                return key;
            return new ParametersWithID(key, userId);
        }
    }
}
