/// <summary>
/// The editions a licence key can carry. The lowest three bits mark the editions that
/// TransmuteLicense counts as limited.
/// </summary>
internal enum LicenseEdition
{
	Standard = 1,
	Professional = 2,
	Lifetime = 8
}
