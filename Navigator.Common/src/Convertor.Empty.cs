namespace Navigator.Common
{
	public partial class Convertor
	{
	}
}
