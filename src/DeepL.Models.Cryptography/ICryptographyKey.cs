namespace DeepL.Models.Cryptography;

// A public key that files are encrypted for (see ICryptography.LoadKey).
public interface ICryptographyKey;
