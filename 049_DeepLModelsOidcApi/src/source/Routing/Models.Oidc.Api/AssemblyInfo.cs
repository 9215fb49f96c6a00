internal class AssemblyInfo
{

}
