namespace SolvaLin
{
}
