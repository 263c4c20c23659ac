namespace GooglePlayGames.BasicApi
{
    /// <summary>Interface for an encryption function.</summary>
    /// <param name="encrypt">
    /// If <c>true</c>, encrypt the data and return the encrypted version.
    /// Otherwise, treat the data as a blob of encrypted data and decrypt it,
    /// returning the decrypted version.
    ///</param>
    /// <param name="data">The data to encrypt or decrypt.</param>
    public delegate byte[] BufferEncrypter(bool encrypt, byte[] data);
}
