global using System;
global using System.Collections.Generic;
global using System.Linq;

global using Ardalis.GuardClauses;
global using CYNOVIK.MasterData.BL.Common.Enums;
global using CYNOVIK.MasterData.BL.Common.Consts;
global using MediatR;
