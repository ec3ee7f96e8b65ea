// The effect of a gained item: it plays its clip where it is put and returns to the pool, as the damaged effect does.
public class EffectObjectGainType : EffectObjectDamagedType
{
}
