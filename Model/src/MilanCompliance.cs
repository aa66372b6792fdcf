/*
 * Milan status of a device; Compliant, Disabled and None alias other values.
 */
namespace Model;

public enum MilanCompliance
{
	NonMilan,
	NotCertified,
	Certified,
	Compliant = Certified,
	Disabled = NonMilan,
	None = NonMilan
}
