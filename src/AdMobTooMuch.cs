public class AdMobTooMuch : AdMobTrigger<AdMobTooMuch> {
}
