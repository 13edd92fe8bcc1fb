/// <summary>
/// Fifteen enemy kinds, implicitly numbered 0 through 14 in declaration order.
/// </summary>
public enum EnemyTypes {
	GuineaPig, 
	Bat,
	Hamster,
	Beaver,
	SugarGlider,
	Mole,
	Rabbit,
	Raccoon,
	Squirrel,
	Porcupine,
	Armadillo,
	Skunk,
	CakeletBear,
	Gorilla,
	Fly
}
