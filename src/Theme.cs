/// <summary>
/// Lists selectable themes and font names as two plain enums.
/// </summary>
public enum Theme { Bar1, Bar2, Bar3, Medieval, Horror, Medieval2, Scifi, Heart, Cyber, Fantasy }
public enum FontNames { factDefault, Platformer, Horror, Modern, Plastic, Retro }
