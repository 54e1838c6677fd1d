namespace Nova.DMLayer.Object.Module
{

}
