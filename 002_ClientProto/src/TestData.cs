/// <summary>
/// Data item behind each test icon; its id drives filtering, sorting and labels.
/// </summary>
public class TestData
{
	public int id { get; set; }
}
