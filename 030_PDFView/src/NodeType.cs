/*
 * Gives each node kind a fixed numeric code from 0 to 14, with None at 13 and ExtraMainField after
 * it at 14.
 */
namespace PDF.View
{
    public enum NodeType
    {
        Topfield=0,
        Pagefield=1,
        Defaultfield=2,
        Globalfield=3,
        ExtraTopfield=4,       
        ExtraPagefield=5,
        ExtraGlobalfield=6,
        Properties=7,
        Property=8,
        Table=9,
        MainField=10,
        Parameter=11,
        Category=12,
        None=13,
        ExtraMainField=14
    }
}
