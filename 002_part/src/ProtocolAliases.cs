// The struct names InfoModel casts decoded list elements to (InfoModel.cs:711, 1063, 1079).
global using GItem = StItemInfo;
global using GBattleInfo = StBattleInfo;
global using GRole = StRole;
