/*
 * Lists four search types; DirectionalBox is 0, so a default searchTypeEnum value is
 * DirectionalBox, not None.
 */
namespace BELRINIX {
    public enum searchTypeEnum {
        DirectionalBox,
        GrowingBox,
        OneBox,
        None
    }
}
